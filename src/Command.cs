namespace SyroRex
{
	/// <summary>
	/// SQL shared by several forms.
	/// </summary>
	public static class Command
	{
		/// <summary>
		/// The user databases of the server, one per row, in a column called name.
		/// </summary>
		public static string strGetDatabaseList = "SELECT name FROM sys.databases WHERE database_id > 4 ORDER BY name";
	}
}
