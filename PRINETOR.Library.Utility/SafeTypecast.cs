/*
 * Converts loosely typed values, such as fields read from a data row, into specific .NET types
 * without letting exceptions escape: null and DBNull.Value yield a fallback, and any exception the
 * conversion throws is caught and replaced by that same fallback. Each numeric, date and string
 * type has a pair of static methods, where the one-argument form only supplies a fixed default and
 * calls the two-argument form, which does the work. ToFloat forwards to ToSingle, ToBoolean has
 * its own rules, and TitleCase reformats text rather than converting it.
 */
using System;

namespace PRINETOR.Library.Utility
{
    /// <summary>
    /// Holds no state, so every method can be called from anywhere in any order.
    /// </summary>
    public class SafeTypecast
    {
        // byte
        public static byte ToByte(object Value)
        {
            // Unsigned types and byte fall back to 0, while the signed short, int and long
            // overloads fall back to -1.
            return ToByte(Value, Convert.ToByte(0));
        }
        
        public static byte ToByte (object Value, byte DefaultValue)
        {
            byte b;
            
            try
            {
                // Null and DBNull are checked before Convert runs; anything Convert rejects, such
                // as the string "300" (overflow) or "abc" (format), lands in the catch and returns
                // DefaultValue.
                b = ((Value == DBNull.Value) || (Value == null)) ? DefaultValue : Convert.ToByte(Value);
            }
            
            catch
            {
                b = DefaultValue;
            }
           
            return b;
        }
        
        // short
        public static short ToShort(object Value)
        {
            // With this default, a stored -1 can't be told apart from a failed conversion; pass a
            // distinct default where that matters.
            return ToShort(Value, Convert.ToInt16(-1));
        }
        
        public static short ToShort (object Value, short DefaultValue)
        {
            short s;
            
            try
            {
                s = ((Value == DBNull.Value) || (Value == null)) ? DefaultValue : Convert.ToInt16(Value);
            }
            
            catch 
            {
                s = DefaultValue;
            }
           
            return s;
        }
        
        // integer
        public static int ToInt(object Value)
        {
            return ToInt(Value, -1);
        }
        
        public static int ToInt(object Value, int DefaultValue)
        {
            int i;
            
            try
            {
                // Convert.ToInt32 rounds a double to the nearest even integer, so 2.5 gives 2 and
                // 3.7 gives 4, but the string "3.7" throws a FormatException and returns
                // DefaultValue.
                i = ((Value == DBNull.Value) || (Value == null)) ? DefaultValue : Convert.ToInt32(Value);
            }
            
            catch
            {
                i = DefaultValue;
            }
           
            return i;
        }
        
        // long
        public static long ToLong(object Value)
        {
            return ToLong(Value, -1);
        }
        
        public static long ToLong(object Value, long DefaultValue)
        {
            long g;
            
            try
            {
                // Both DBNull and null are compared by reference; DBNull.Value is a single shared
                // instance, so the equality check is enough.
                g = ((Value == DBNull.Value) || (Value == null)) ? DefaultValue : Convert.ToInt64(Value);
            }
            
            catch
            {
                g = DefaultValue;
            }
           
            return g;
        }
        
        //  unsigned short
        public static ushort ToUnsignedShort(object Value)
        {
            return ToUnsignedShort(Value, Convert.ToUInt16(0));
        }
        
        public static ushort ToUnsignedShort(object Value, ushort DefaultValue)
        {
            ushort us;
            
            try
            {
                // A negative input such as -5 overflows UInt16 and falls back to DefaultValue
                // rather than wrapping around.
                us = ((Value == DBNull.Value) || (Value == null)) ? DefaultValue : Convert.ToUInt16(Value);
            }
            
            catch
            {
                us = DefaultValue;
            }
           
            return us;
        }
        
        // unsigned int
        public static uint ToUnsignedInt(object Value)
        {
            return ToUnsignedInt(Value, Convert.ToUInt32(0));
        }
        
        public static uint ToUnsignedInt(object Value, uint DefaultValue)
        {
            uint i;
            
            try
            {
                i = ((Value == DBNull.Value) || (Value == null)) ? DefaultValue : Convert.ToUInt32(Value);
            }
            
            catch
            {
                i = DefaultValue;
            }
           
            return i;
        }
        
        // unsigned long
        public static ulong ToUnsignedLong(object Value)
        {
            return ToUnsignedLong(Value, Convert.ToUInt64(0));
        }
        
        public static ulong ToUnsignedLong(object Value, ulong DefaultValue)
        { 
            ulong x;
            
            try
            {
                x = ((Value == DBNull.Value) || (Value == null)) ? DefaultValue : Convert.ToUInt64(Value);
            }
            
            catch
            {
                x = DefaultValue;
            }
           
            return x;
        }
        
        // decimal
        public static decimal ToDecimal(object Value)
        {
            return ToDecimal(Value, Convert.ToDecimal(0));
        }
        
        public static decimal ToDecimal (object Value, decimal DefaultValue)
        {
            decimal c;
            
            try
            {
                // Strings are parsed with the current culture, so "1,5" reads as 1.5 only where
                // the comma is the decimal separator.
                c = ((Value == DBNull.Value) || (Value == null)) ? DefaultValue : Convert.ToDecimal(Value);
            }
            
            catch
            {
                c = DefaultValue;
            }
           
            return c;
        }
        
        // double
        public static double ToDouble(object Value)
        {
            return ToDouble(Value, Convert.ToDouble(0));
        }
        
        public static double ToDouble (object Value, double DefaultValue)
        {
            double d;
            
            try
            {
                d = ((Value == DBNull.Value) || (Value == null)) ? DefaultValue : Convert.ToDouble(Value);
            }
            
            catch
            {
                d = DefaultValue;
            }
           
            return d;
        }
        
        // single        
       public static float ToSingle(object Value)
        {
            return ToSingle(Value, Convert.ToSingle(0));
        }
        
        public static float ToSingle (object Value, float DefaultValue)
        {
            float s;
            
            try
            {
                // Converting a double above float's range gives infinity rather than an exception,
                // so DefaultValue is used only for nulls and unconvertible input.
                s = ((Value == DBNull.Value) || (Value == null)) ? DefaultValue : Convert.ToSingle(Value);
            }
            
            catch
            {
                s = DefaultValue;
            }
           
            return s;
        }
        
        // float
        public static float ToFloat(object Value)
        {
            // Forwards to ToSingle so both names share one conversion and the same default of 0.
            return ToSingle (Value);
        }
        
        public static float ToFloat (object Value, float DefaultValue)
        {
            return ToSingle (Value, DefaultValue);
        }            
        
        // boolean
        public static bool ToBoolean(object Value)
        {

            bool b;
            
            try
            {
                // Boolean.Parse accepts only "true" or "false", ignoring case and surrounding
                // spaces; a bool input passes through its own ToString and round-trips.
                b = ((Value == DBNull.Value) || (Value == null)) ? false : Boolean.Parse(Value.ToString());
            }
            
            catch
            {
                // Reached only for a non-null value that Parse rejected: "0" gives false and any
                // other text, such as "1", "yes" or "no", gives true.
                b = (Value.ToString() == "0" ? false : true);
            }
            
            return b;
        }
        
        // string
        public static string ToString(object Value)
        {
            return ToString(Value, "");
        }
        
        public static string ToString(object Value, string DefaultValue)
        {
            string s;
            
            try
            {
                // Any non-null object is turned into text by its own ToString, so a number or date
                // comes back formatted with the current culture.
                s = (Value == DBNull.Value) || (Value == null) ? DefaultValue : Value.ToString();
            }
            
            catch
            {
                s = DefaultValue;
            }              
            
            return s;
        }
        
        // DateTime;
        public static DateTime ToDateTime(object Value)
        {
            // DateTime.MinValue is the fallback, so callers test against it to detect a missing or
            // unreadable date.
            return ToDateTime(Value, DateTime.MinValue);
        }
        
        public static DateTime ToDateTime(object Value, DateTime DefaultValue)
        {
            DateTime d;
            
            try
            {
                // The value is turned into text and parsed back with the current culture, so
                // "03/04/2020" becomes March or April depending on that culture.
                d = ((Value == DBNull.Value) || (Value == null)) ? DefaultValue : DateTime.Parse(Value.ToString());
            }
            
            catch
            {
                d = DefaultValue;
            }
           
            return d;            
        }
        
        // convert text to title case
        public static string TitleCase (string text) 
        {       
            // Lowering first matters because ToTitleCase leaves all-uppercase words as they are;
            // "HELLO WORLD" becomes "Hello World". A null text throws here, since nothing guards
            // this method.
            return new System.Globalization.CultureInfo("en-US").TextInfo.ToTitleCase(text.ToLower());
        }        
    }
}
