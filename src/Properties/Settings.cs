namespace Dashboard_Professional.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono writes a setting still at its default as an empty value (a Color then reads back as
        /// Color.Empty); setting each one to its own value first makes Save write them all.
        /// </summary>
        public override void Save()
        {
            foreach (global::System.Configuration.SettingsProperty p in Properties) this[p.Name] = this[p.Name];
            base.Save();
        }
    }
}
