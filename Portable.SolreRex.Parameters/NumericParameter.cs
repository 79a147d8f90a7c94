/*
 * Holds one integer parameter of 1, 2, 4 or 8 bytes, signed or unsigned as its
 * NumericParameterDescriptor says, and converts it between raw bytes, a raw integer and a scaled
 * decimal. Update parses incoming bytes into _value or _valueSigned. SetValue(decimal) goes the
 * other way: it scales the decimal, then rebuilds _bytes through GetSizedValue. Parsing, scaling
 * and the getters run under _lock. ValueUpdated is raised after the lock is released.
 */
using System;
using Portable.Common.Tools;
using System.Linq;

namespace Portable.SolreRex.Parameters {
    public class NumericParameter : ControllerParameter {

        private readonly object _lock = new object();
        /// <summary>
        /// Raised with the descriptor Id after an Update whose bytes changed and after each
        /// successful SetValue(decimal).
        /// </summary>
        public event EventHandler<uint> ValueUpdated;

        /// <summary>
        /// Any other descriptor type throws, because Size, Signed and Scale are read from the
        /// numeric descriptor.
        /// </summary>
        public NumericParameter(ControllerParameterDescriptor descriptor) : base(descriptor) {
            if (!(descriptor is NumericParameterDescriptor)) {
                throw new Exception("Invalid type of descriptor - requires NumericParameterDescriptor instance");
            }

            this.descriptor = (NumericParameterDescriptor) descriptor;
            sized = new byte[8];
        }

        /// <summary>
        /// Divides the raw integer by ScaleFactor unless Scale is 0. With Scale 2, raw 1234 gives
        /// 12.34 and signed raw -50 gives -0.5.
        /// </summary>
        public decimal GetDecimalValue() {
            lock (_lock) {
                return descriptor.Scale == 0
                    ? (descriptor.Signed ? new decimal(_valueSigned) : new decimal(_value))
                    : (descriptor.Signed
                        ? new decimal(_valueSigned)
                        : new decimal(_value)) / descriptor.ScaleFactor;
            }
        }

        /// <summary>
        /// A negative Scale makes ScaleFactor 0 (the floor of 0.1). An empty string is then
        /// returned instead of dividing by zero in GetDecimalValue.
        /// </summary>
        public override string GetValueString() {
            if (descriptor.ScaleFactor == 0) {
                return string.Empty;
            }
            return $"{GetDecimalValue()}";
        }

        /// <summary>
        /// Bytes equal to the last ones stored return at once with no event. Otherwise the input is
        /// zero-padded or cut to 8 bytes and read at Size with BitConverter in the machine's byte
        /// order. For example, Size 2 unsigned on a little-endian machine reads {0x34, 0x12} as
        /// 4660. Any other Size throws InvalidOperationException and keeps the old value.
        /// </summary>
        public override void Update(byte[] bytes) {
            if (bytes == null) {
                throw new ArgumentNullException("bytes");
            }

            if (_bytes != null && bytes.SequenceEqual(_bytes)) {
                return;
            }

            // The shared buffer is filled, parsed and the result stored under the lock, so two
            // updates at once cannot mix their bytes.
            lock (_lock) {
                Array.Clear(sized, 0, sized.Length);
                Array.Copy(bytes, sized, Math.Min(bytes.Length, sized.Length));

                object newValue = null;
                switch (descriptor.Size) {
                    case 1:
                        if (descriptor.Signed) {
                            newValue = (sbyte) sized[0];
                        } else {
                            newValue = sized[0];
                        }
                        break;
                    case 2:
                        if (descriptor.Signed) {
                            newValue = BitConverter.ToInt16(sized, 0);
                        } else {
                            newValue = BitConverter.ToUInt16(sized, 0);
                        }
                        break;
                    case 4:
                        if (descriptor.Signed) {
                            newValue = BitConverter.ToInt32(sized, 0);
                        } else {
                            newValue = BitConverter.ToUInt32(sized, 0);
                        }
                        break;
                    case 8:
                        if (descriptor.Signed) {
                            newValue = BitConverter.ToInt64(sized, 0);
                        } else {
                            newValue = BitConverter.ToUInt64(sized, 0);
                        }
                        break;
                    default:
                        throw new InvalidOperationException("Unknown integer size");
                }

                // The caller's array itself is kept, so GetBytes hands back that same array.
                _bytes = bytes;
                if (descriptor.Signed) {
                    _valueSigned = Convert.ToInt64(newValue);
                } else {
                    _value = Convert.ToUInt64(newValue);
                }
            }
            EventsHelper.Fire(ValueUpdated, this, descriptor.Id);
        }

        /// <summary>
        /// Marks the value pending even when Update returns early because the bytes are unchanged.
        /// </summary>
        public override void SetValue(byte[] bytes) {
            SetPending = true;
            Update(bytes);
        }

        /// <summary>
        /// Scales the decimal and truncates toward zero: Scale 2 and 12.345 store 1234. A result
        /// outside long (or ulong when unsigned) throws OverflowException at the cast, before
        /// anything is stored.
        /// </summary>
        public void SetValue(decimal newValue) {
            lock (_lock) {
                var oldValue = _value;
                var oldValueSigned = _valueSigned;
                if (descriptor.Signed) {
                    _valueSigned = (long) (newValue*descriptor.ScaleFactor);
                } else {
                    _value = (ulong) (newValue*descriptor.ScaleFactor);
                }
                // Run for its side effect of rebuilding _bytes. The Convert calls throw
                // OverflowException when the value does not fit in Size; the held value then
                // stays as it was.
                try {
                    GetSizedValue();
                } catch (OverflowException) {
                    _value = oldValue;
                    _valueSigned = oldValueSigned;
                    throw;
                }
            }
            
            SetPending = true;
            EventsHelper.Fire(ValueUpdated, this, descriptor.Id);
        }

        /// <summary>
        /// Narrows the held value to Size with Convert, which throws OverflowException when it does
        /// not fit, and only then writes _bytes. A failed call therefore leaves _bytes as it was.
        /// With Size 1 unsigned, 300 throws and 200 gives {200}.
        /// </summary>
        private object GetSizedValue() {
            object value = null;
            switch (descriptor.Size) {
                case 1:
                    if (descriptor.Signed) {
                        value = Convert.ToSByte(_valueSigned);
                    } else {
                        value = Convert.ToByte(_value);
                    }
                    _bytes = new[] {(byte) Convert.ToInt64(value)};
                    break;
                case 2:
                    if (descriptor.Signed) {
                        value = Convert.ToInt16(_valueSigned);
                        _bytes = BitConverter.GetBytes((short) value);
                    } else {
                        value = Convert.ToUInt16(_value);
                        _bytes = BitConverter.GetBytes((ushort) value);
                    }
                    break;

                case 4:
                    if (descriptor.Signed) {
                        value = Convert.ToInt32(_valueSigned);
                        _bytes = BitConverter.GetBytes((int) value);
                    } else {
                        value = Convert.ToUInt32(_value);
                        _bytes = BitConverter.GetBytes((uint) value);
                    }
                    break;

                case 8:
                    if (descriptor.Signed) {
                        value = Convert.ToInt64(_valueSigned);
                        _bytes = BitConverter.GetBytes((long) value);
                    } else {
                        value = _value;
                        _bytes = BitConverter.GetBytes((ulong) value);
                    }
                    break;
                case 3:
                    break;
            }
            return value;
        }

        /// <summary>
        /// Null until Update or a successful SetValue(decimal) has run.
        /// </summary>
        public override byte[] GetBytes() {
            lock (_lock) {
                return _bytes;
            }
        }

        private NumericParameterDescriptor descriptor;
        /// <summary>
        /// Scratch buffer reused by each Update, touched only inside _lock.
        /// </summary>
        private byte[] sized;
        /// <summary>
        /// Used only when Signed is false; _valueSigned is used only when it is true.
        /// </summary>
        protected ulong _value;
        protected long _valueSigned;
        /// <summary>
        /// The last bytes received or built, compared in Update to skip repeats.
        /// </summary>
        protected byte[] _bytes;

        /// <summary>
        /// If the value is a long (signed) then this returns a long - otherwise it returns a ulong
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        /// <exception cref="System.NotSupportedException">don't support value setter for Numeric</exception>
        public override object Value {
            get {
                lock (_lock)
                {
                    if (descriptor.Signed)
                    {
                        return _valueSigned;
                    }
                    return _value;
                }
            }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Like SetValue(byte[]), but the caller chooses the pending flag, for example false to
        /// leave the value not pending.
        /// </summary>
        public void SetValue(byte[] bytes, bool transmitParameter) {
            SetPending = transmitParameter;
            Update(bytes);
        }
    }
}
