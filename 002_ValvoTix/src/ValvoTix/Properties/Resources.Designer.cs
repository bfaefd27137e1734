namespace ValvoTix.Properties
{
    /// <summary>
    /// Строки ресурсов ValvoTix (Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("ValvoTix.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string CL_Message_TitleNotice
        {
            get { return ResourceManager.GetString("CL_Message_TitleNotice"); }
        }

        internal static string CL_ToothCard_NoCard
        {
            get { return ResourceManager.GetString("CL_ToothCard_NoCard"); }
        }
    }
}
