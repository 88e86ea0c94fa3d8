using wr_GFMISM01;

namespace JaltaLin
{
	/// <summary>
	/// Values the screens share: the logged-on budget year and the report templates' folder.
	/// </summary>
	public class ProjectPublicDatas
	{
		public string getBudgetYear()
		{
			return LogonDatas.cBudgetYear;
		}

		public string getReportsPath()
		{
			return @"C:\GrowAccount\Reports\";
		}
	}
}
