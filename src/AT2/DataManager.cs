/*
 * Holds the one static DataContainer that lookups read and merging replaces.
 */
namespace AT2
{
	public class DataManager
	{
		public static DataContainer dataContainer = new DataContainer();
	}
}
