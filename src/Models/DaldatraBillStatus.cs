/*
 * Holds a bill status with an ID, a Number and a Slug; unlike the classes above it has no base
 * class and no Table attribute.
 */
using System;

namespace Models
{
	public class DaldatraBillStatus
	{
		public Guid ID { get; set; }
		public Int32 Number { get; set; }
		public string Slug { get; set; }
		/// <summary>
		/// Starts every field at a set value, so Slug is the empty string and never null on a new
		/// instance.
		/// </summary>
		public DaldatraBillStatus()
		{
			ID = Guid.Empty;
			Number = 0;
			Slug = "";
		}
	}
}
