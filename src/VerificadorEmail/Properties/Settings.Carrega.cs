namespace VerificadorEmail.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Under mono, Save writes an empty value for every setting the instance has not changed, which
        /// wipes the defaults (the sender address, the web service); setting each to its own value keeps them.
        /// </summary>
        public Settings()
        {
            foreach (global::System.Configuration.SettingsProperty propriedade in Properties)
            {
                this[propriedade.Name] = this[propriedade.Name];
            }
        }
    }
}
