using System;
using System.Net;
using System.IO;
using System.Collections;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Web;

namespace SpamLib
{
    public sealed class SpamWebRequest
    {
		private static readonly SpamWebRequest instance = new SpamWebRequest();

		static SpamWebRequest()
		{
		}

		public SpamWebRequest()
		{
		}

		public static SpamWebRequest Instance
		{
			get
			{
				return instance;
			}
		}

        public static string PostData(string url, ArrayList elementKeyOrder, Hashtable elements)
        {
            ServicePointManager.ServerCertificateValidationCallback += (sender, certificate, chain, sslPolicyErrors) =>
            {
                switch (sslPolicyErrors)
                {
		            case System.Net.Security.SslPolicyErrors.None:
			            return true;					
		            case System.Net.Security.SslPolicyErrors.RemoteCertificateNotAvailable:
		            default:
			            return false;
                }
            };           
        
            // Writers
            StreamWriter swr = null;
            HttpWebRequest webRequest;
            HttpWebResponse webResponse = null;
            Stream srResponse = null;
            string response = string.Empty;

            try
            {
                webRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));
                
                webRequest.Method = "POST";
                webRequest.ContentType = "application/x-www-form-urlencoded";
                webRequest.UserAgent = "SpamAgent";
                webRequest.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,video/x-mng,image/png,image/jpeg,image/gif;q=0.2,*/*;q=0.1";
                webRequest.KeepAlive = true;
                
                // Generate query string
                string query = "";
                string value;
                foreach (string key in elementKeyOrder)
                {
                    value = System.Convert.ToString(elements[key]);
                    value = HttpUtility.UrlEncode(value);
                    query += (query.Length > 0 ? "&" : "") + key + "=" + value;
                }

				swr = new StreamWriter(webRequest.GetRequestStream());
				swr.Write(query);
				swr.Flush();
				swr.Close();

				webResponse = (HttpWebResponse)webRequest.GetResponse();
				srResponse = webResponse.GetResponseStream();
				{
					StringWriter sw = new StringWriter();
					byte[] buffer = new byte[1024];
					{
						int count;
						
						try
						{
							do
							{
								count = srResponse.Read(buffer, 0, buffer.Length);                                            
								char[] chr = new char[buffer.Length];
								for (int i = 0; i < buffer.Length; i++)
								{
									chr[i] = (char)buffer[i];
								}
								sw.Write(chr, 0, count);
							} while (count > 0);
						}
						catch (Exception ) 
						{}
						
						response = sw.GetStringBuilder().ToString();
						sw.Close();
					}
				}
            }
            catch(Exception) {
			}
            finally
            {
				try
				{
					if (swr != null)
						swr.Close();
				}
				catch (Exception) 
                {
				}
				
				try
				{
					if (srResponse != null)
						srResponse.Close();
				}
				catch (Exception) 
                { 
				}
				
				try
				{
					if (webResponse != null)
						webResponse.Close();
				}
				catch (Exception) 
                { 
				}
            }

            return response;
        }
    }
}
