/*
 * String helpers that trim a trailing character, take the last path segment, swap a file
 * extension, title-case text with the current thread's culture, and advance a string's final
 * character. IncrementLastChar relies on GetNextLetter.
 */
namespace PRINETOR.Library.Data
{
	using System;
	using System.Threading;
	using System.Globalization;
	
	public class DataUtility
	{
		public static string CutLastCharacter( string targetValue, char targetCharacter )
		{
			int valueLength = targetValue.Length - 1;
			// Removes only when the last occurrence is the final character, so "a,b," with ','
			// gives "a,b". An empty string is returned unchanged.
			if( valueLength >= 0 && targetValue.LastIndexOf( targetCharacter ) == valueLength )
				targetValue = targetValue.Remove(targetValue.LastIndexOf( targetCharacter ) ); 
			return targetValue;
		}

		public static string GetFileNamefromURL( string url )
		{
			string fileName = "";
			// Forward slash is checked first. With neither separator, the result is empty.
			if ( url.Contains("/"))
			{
				int startingIndex;
				startingIndex = url.LastIndexOf( '/' ) + 1;
				fileName = url.Substring( startingIndex );
			}
			else if ( url.Contains("\\"))
			{
				int startingIndex;
				startingIndex = url.LastIndexOf( '\\' ) + 1;
			    fileName = url.Substring( startingIndex );
			}
			return fileName;
		}
		
		public static string ChangeFileExtension( string fileLocation, string newExtension )
		{
			if( fileLocation.Contains( "." ) ) 
			{
				int oldExtension = fileLocation.LastIndexOf( '.' );
				// Keeps the dot, so "a.txt" with "pdf" gives "a.pdf".
				fileLocation = fileLocation.Remove( oldExtension + 1);
				fileLocation += newExtension;
			}
			return fileLocation;
		}

		public static string MakeTitleCase( string targetText )
		{
			string titleText = "";
			
			CultureInfo ci = Thread.CurrentThread.CurrentCulture; 
  			TextInfo ti = ci.TextInfo;

  			titleText = ti.ToTitleCase( targetText );
  			
			return titleText;
		}

		public static string IncrementLastChar( string targetText )
		{
			char nextChar = GetNextLetter( targetText[ targetText.Length -1 ] );
			targetText = targetText.Remove( targetText.Length -1 );
			return targetText + nextChar;
		}
		
		public static char GetNextLetter( char letter )
		{
			// Adds one to the UTF-16 code unit, so 'a' becomes 'b'.
			ushort val = (ushort)( letter + 1 );
			letter = (char)val;
			return (char)val;
		} 
	}
}
