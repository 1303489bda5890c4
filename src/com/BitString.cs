/*
 * Holds two public integers, len and val, and has no behavior.
 */
namespace com
{
	internal class BitString
	{
		public int len;
		public int val;
	}
}
