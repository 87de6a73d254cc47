using System;
using System.Linq;

namespace melveFen.Forms.Ebay.Modules
{
    public static class StringHelper
    {
        /// <summary>
        /// True for null, "" and strings of only whitespace such as " \t"; "a " is false.
        /// </summary>
        public static bool isNullOrEmptyOrWhiteSpace(string? c) =>
            string.IsNullOrEmpty( c ) || StringHelper.isWhiteSpace( c );

        /// <summary>
        /// Returns false for null or empty, so only non-empty all-whitespace strings count here.
        /// </summary>
        private static bool isWhiteSpace( string? c )
        {
            if ( string.IsNullOrEmpty( c ) == true )
                return false;
            else
                foreach ( char d in c.ToCharArray() )
                    if ( char.IsWhiteSpace( d ) == false )
                        return false;

            return true;
        }

		/// <summary>
		/// Determines whether the specified string is null or empty or represents a zero value.
		/// </summary>
		/// <param name="value">The string value to evaluate.</param>
		/// <returns>
		/// <c>true</c> if the specified string is null, empty (""), or consists only of '0' characters; otherwise, <c>false</c>.
		/// </returns>
		/// <example>
		/// <code>
		/// bool result1 = StringHelper.IsNullOrEmptyOrZero(null);      // Returns true
		/// bool result2 = StringHelper.IsNullOrEmptyOrZero("");        // Returns true
		/// bool result3 = StringHelper.IsNullOrEmptyOrZero("0");       // Returns true
		/// bool result4 = StringHelper.IsNullOrEmptyOrZero("000");     // Returns true
		/// bool result5 = StringHelper.IsNullOrEmptyOrZero("123");     // Returns false
		/// bool result6 = StringHelper.IsNullOrEmptyOrZero("abc");     // Returns false
		/// </code>
		/// </example>
		public static bool IsNullOrEmptyOrZero( string? value )
		{
			if ( String.IsNullOrEmpty( value ) )
				return true;

			// value is non-null here. "000" is true; "0.0" and "-0" are false.
			return value.All( ch => ch == '0' );
		}

		/// <summary>
		/// The text with its line breaks as Windows writes them ("\r\n"); a text that breaks its lines with "\n" only
		/// (as eBay sends a buyer's note) gets "\r\n" for each. Null stays null.
		/// </summary>
		public static string? ConvertAmericanLineBreakToEuropean( string? value )
		{
			return value?.Replace( "\r\n", "\n" ).Replace( "\n", "\r\n" );
		}
	}
}
