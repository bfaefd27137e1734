using System.Configuration;
using System.IO;
using System.Reflection;

namespace ValvoTix
{
	/// <summary>
	/// Настройки программы: версия из сборки, версия обновления из App.config, папка программы.
	/// </summary>
	public static class SysConfig
	{
		public static string SoftwareVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
		public static string UpdateVersion = ConfigurationManager.AppSettings["UpdateVersion"] ?? "";
		public static string ApplicationPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
	}
}
