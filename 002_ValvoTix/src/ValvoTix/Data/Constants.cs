namespace ValvoTix {
    public static class Constants {
        /// <summary>Пароль базы MS Access</summary>
        public const string AccessDBPassword = "";
    }
}
