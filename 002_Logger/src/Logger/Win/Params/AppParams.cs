namespace Logger.Win.Params
{
    /// <summary>
    /// Explicit zeros fix the numeric values; new members must not renumber existing ones.
    /// </summary>
    public enum ParamSections { Common = 0 };
    public enum ParamNames { Language = 0 };
}
