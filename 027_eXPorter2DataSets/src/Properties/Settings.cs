namespace eXPorter2DataSets.Properties
{
    // Mono's settings provider does not read a connection-string setting from <connectionStrings>
    // under "<settings class>.<name>", as .NET's does (it keeps the default): read it there.
    internal sealed partial class Settings
    {
        public override object this[string propertyName]
        {
            get
            {
                var connectionString = global::System.Configuration.ConfigurationManager.ConnectionStrings[GetType().FullName + "." + propertyName];
                return connectionString != null ? connectionString.ConnectionString : base[propertyName];
            }
            set { base[propertyName] = value; }
        }
    }
}
