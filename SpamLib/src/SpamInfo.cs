using System.Collections.Generic;

namespace SpamLib
{
	public class SpamInfo
	{
		private int newSpam = 0;
		private int totalSpam = 0;
		private int newSureSpam = 0;
		private int totalSureSpam = 0;
		private string emailAddress = string.Empty;

		public string EmailAddress
		{
			get { return emailAddress; }
			set { emailAddress = value; }
		}

		public int NewSpam
		{
			get { return newSpam; }
			set { newSpam = value; }
		}

		public int TotalSpam
		{
			get { return totalSpam; }
			set { totalSpam = value; }
		}

		public int NewSureSpam
		{
			get { return newSureSpam; }
			set { newSureSpam = value; }
		}

		public int TotalSureSpam
		{
			get { return totalSureSpam; }
			set { totalSureSpam = value; }
		}

		public SpamInfo(string emailAddress, int newSpam, int totalSpam, int newSureSpam, int totalSureSpam)
		{
			this.emailAddress = emailAddress;
			this.newSpam = newSpam;
			this.totalSpam = totalSpam;
			this.newSureSpam = newSureSpam;
			this.totalSureSpam = totalSureSpam;
		}

	}


	public class SpamInfoList : List<SpamInfo>
	{
		public SpamInfoList()
		{
		}
	}
}
