namespace DralaVio.Core.Modules
{
    /// <summary>
    /// Summarizes whether a container can access the module
    /// and whether it contains any content to access
    /// </summary>
    public enum ModuleAccessEnum
    {
        /// <summary>
        /// The container cannot access the module
        /// </summary>
        NoAccess,
        /// <summary>
        /// The container can access the module and may
        /// have data in the module
        /// </summary>
        FullAccess,
        /// <summary>
        /// The container can access the module and
        /// definitely has data in the module
        /// </summary>
        FullAccessWithData,
    }
}
