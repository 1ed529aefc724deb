namespace DralaVio.Core.Modules {
    /// <summary>
    ///     Summarizes the module in use by the component
    /// </summary>
    public enum ModuleDecentHomesEnum {
        /// <summary>
        /// Both has no explicit value, so it takes 2, one more than DecentHomes.
        /// </summary>
        HHSRS = 0,
        DecentHomes = 1,
        Both
    }
}
