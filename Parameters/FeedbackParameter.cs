/*
 * Decodes a five-byte feedback payload into a FeedbackInfo and notifies listeners when it changes.
 * Update reads bytes 0–3 as TS and byte 4 as ErrorStatus, and skips payloads equal to the current
 * encoding. It stores the result through Value, whose setter swaps the record under the lock and
 * then raises ValueUpdated outside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Portable.Common.Tools;
using Portable.SolreRex;
using Portable.SolreRex.Parameters;

namespace Parameters
{
	public class FeedbackParameter : ControllerParameter
	{
		private readonly ushort _scale;
		private const byte FeedbackSize = 5;
		private FeedbackInfo _value;

		private readonly object _lock = new object();

		public FeedbackParameter(ControllerParameterDescriptor descriptor)
			: base(descriptor)
		{ }

		public event EventHandler<uint> ValueUpdated;

		public override object Value
		{
			get
			{
				lock (_lock)
				{
					return _value;
				}
			}

			// Accepts only a FeedbackInfo; null or any other type throws, so once set the value
			// never returns to null.
			set
			{
				// sets could be external to update state in the controller
				var info = value as FeedbackInfo;
				if (info != null)
				{
					lock (_lock)
					{
						_value = info;
					}
					EventsHelper.Fire(ValueUpdated, this, Descriptor.Id);
				}
				else throw new ArgumentException("unexpected type for value setter, expected string");
			}
		}

		public override byte[] GetBytes()
		{
			if (_value == null)
			{
				return null;
			}

			var value = new List<byte>();
			value.AddRange(BitConverter.GetBytes(_value.TS));
			value.Add (_value.ErrorStatus);
			return value.ToArray();
		}

		public override void SetValue(byte[] bytes)
		{
			// SetPending is raised even when Update then skips a repeated payload.
			SetPending = true;
			Update(bytes);
		}

		public override void Update(byte[] source)
		{
			FeedbackInfo value = null;
			byte[] valueBytes = null;

			if (source == null)
			{
				throw new ArgumentNullException("bytes");
			}

			if (source.Length < FeedbackSize)
			{
				throw new IndexOutOfRangeException("unexpected size");
			}

			valueBytes = GetBytes();
			// SequenceEqual also compares lengths, so a payload longer than five bytes never
			// counts as a repeat and is decoded again.
			if (valueBytes != null && source.SequenceEqual(valueBytes))
			{
				// no update if the same value is coming again
				return;
			}

			if (source == null ||
			    source.Length < FeedbackSize)
				return;

			value = new FeedbackInfo();
			value.TS = BitConverter.ToUInt32(source, 0);
			value.ErrorStatus = source [4];
			// The Value setter fires ValueUpdated.
			Value = value;
		}
	}
}
