/*
 * Holds a string parameter value and converts it to and from UTF-8 bytes. Update decodes incoming
 * bytes and stores them through the Value setter, which takes _lock, raises ValueUpdated with the
 * descriptor Id and marks the value pending. Update then restores the SetPending it found, so
 * Update alone never turns the flag on. MaximumLength and MinimumLength here are separate from the
 * descriptor's limits, which StringParameterDescriptor.Validate checks.
 */
using System;
using System.Linq;
using System.Text;
using Portable.Common.Tools;

namespace Portable.SolreRex.Parameters {
    public class StringParameter : ControllerParameter {
        public int MaximumLength { get; set; }

        public int MinimumLength { get; set; }

        public StringParameter(ControllerParameterDescriptor descriptor) : base(descriptor)
        {
            MaximumLength = Int32.MaxValue;
            MinimumLength = 0;
        }

        private readonly object _lock = new object();
        public event EventHandler<uint> ValueUpdated;

        private string _value;
        public override object Value {
            get { 
                lock (_lock) {
                    return _value; 
                }
                    
            }
            // Any non-string, including null, throws ArgumentException. Each accepted assignment
            // fires ValueUpdated, even when the string is unchanged.
            set {
                var stringType = value as string;
                if (stringType != null) {
                    lock (_lock) {
                        _value = stringType;
                    }
                    SetPending = true;
                    EventsHelper.Fire(ValueUpdated, this, Descriptor.Id);

                } else {
                    throw new ArgumentException("unexpected type for value setter, expected string");
                }
                
            }
        }

        /// <summary>
        /// Bytes that encode the current string return with no event; before any value is set, this
        /// check is skipped. The whole array is decoded, so trailing zero bytes become characters.
        /// </summary>
        public override void Update(byte[] source) {

            if (_value != null && source.SequenceEqual(GetBytes())) {
                return;
            }
            // The Value setter fires ValueUpdated and sets SetPending; a received value keeps the
            // pending state it had.
            var pending = SetPending;
            Value = Encoding.UTF8.GetString(source, 0, source.Length);
            SetPending = pending;
        }

        public override void SetValue(byte[] bytes) {
            // Set first; it survives because Update restores the flag it found, which is this
            // true.
            SetPending = true;
            Update(bytes);
        }

        public override byte[] GetBytes() {
            // With no value set yet, _value is null and Encoding.UTF8.GetBytes throws
            // ArgumentNullException.
            return Encoding.UTF8.GetBytes(_value);
        }
    }
}
