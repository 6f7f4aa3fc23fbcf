namespace PRINETOR.Library.Utility
{
    /// <summary>
    /// Extension forms of the SafeTypecast conversions, so a value converts in place:
    /// "12".ToInt() gives 12, and text that does not convert gives the default.
    /// </summary>
    public static class SafeTypecastExtensions
    {
        public static int ToInt(this object Value)
        {
            return SafeTypecast.ToInt(Value);
        }

        public static int ToInt(this object Value, int DefaultValue)
        {
            return SafeTypecast.ToInt(Value, DefaultValue);
        }
    }
}
