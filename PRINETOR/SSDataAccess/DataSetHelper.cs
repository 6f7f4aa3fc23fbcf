/*
 * Declares an empty DataSetHelper class in the SSDataAccess namespace.
 */
namespace SSDataAccess
{
	public class DataSetHelper
	{
		
	}
}
