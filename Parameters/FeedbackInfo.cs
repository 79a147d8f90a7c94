/*
 * One decoded feedback record: TS from bytes 0–3, ErrorStatus from byte 4.
 */
using System;
namespace Parameters
{
	public class FeedbackInfo
	{

		public UInt32 TS;
		public byte ErrorStatus;


		public FeedbackInfo()
		{
		}
	}
}
