/*
 * Describes a 1, 2, 4 or 8 byte integer parameter: signedness, size, decimal Scale, and an allowed
 * range that defaults to the full range of that integer type. MinValue and MaxValue are stored as
 * ulong, so signed minimums keep their two's-complement bit pattern. GetMinValue and GetMaxValue
 * turn them into scaled decimals for Validate, and CreateStoreInstance pairs the descriptor with a
 * NumericParameter.
 */
using System;

namespace Portable.SolreRex.Parameters
{
    public class NumericParameterDescriptor : ControllerParameterDescriptor
    {
        public ulong MaxValue { get; set; }
        public ulong MinValue { get; set; }
        public bool Signed { get; protected set; }
        public bool UseUpDownControl { get; set; }
        public virtual int Scale { get; set; }

        /// <summary>
        /// Ten to the power Scale, as an int. Scale 0 gives 1, 3 gives 1000, and any negative Scale
        /// floors to 0.
        /// </summary>
        public int ScaleFactor {
            get { return (int)Math.Floor(Math.Pow(10, Scale)); }
        }

        /// <summary>
        /// A signed minimum is read back as its negative value.
        /// </summary>
        public decimal GetMinValue() {
            // Example: Size 2 signed stores short.MinValue as 0xFFFFFFFFFFFF8000. The cast to long
            // gives -32768, and with Scale 1 the result is -3276.8.
            return (Signed ? Convert.ToDecimal((long)MinValue) : Convert.ToDecimal(MinValue)) / ScaleFactor;
        }

        public decimal GetMaxValue() {
            // Example: Size 2 unsigned with Scale 1 gives 65535 / 10 = 6553.5.
            return Convert.ToDecimal(MaxValue) / ScaleFactor;
        }

        public const string ReverseRangeMessage = "MinValue greater than MaxValue";
        public const string ScaleOutOfRange = "Scale out of range";
        public int Size { get; set; }

        /// <summary>
        /// Signed is assigned before SetMaxValue and SetMinValue because both read it. A size other
        /// than 1, 2, 4 or 8 throws after the base constructor has run. UseUpDownControl defaults
        /// to true.
        /// </summary>
        public NumericParameterDescriptor(ParameterType type, uint id, string name, bool signed, int size)
            : base(type, id, name) {
            UseUpDownControl = true;
            Signed = signed;
            if (size != 1 && size != 2 && size != 4 && size != 8) {
                throw new ArgumentOutOfRangeException("size");
            }
            SetMaxValue(size);
            SetMinValue(size);
            Size = size;
        }

        /// <summary>
        /// Sets the largest value of the integer type as a ulong: Size 1 gives 127 when signed and
        /// 255 when unsigned.
        /// </summary>
        private void SetMaxValue(int size) {
            switch (size) {
                case 1:
                    if (Signed) {
                        MaxValue = (ulong)sbyte.MaxValue;
                    } else {
                        MaxValue = byte.MaxValue;
                    }
                    break;
                case 2:
                    if (Signed) {
                        MaxValue = (ulong)short.MaxValue;
                    } else {
                        MaxValue = ushort.MaxValue;
                    }
                    break;
                case 4:
                    if (Signed) {
                        MaxValue = int.MaxValue;
                    } else {
                        MaxValue = uint.MaxValue;
                    }
                    break;
                case 8:
                    if (Signed) {
                        MaxValue = long.MaxValue;
                    } else {
                        MaxValue = ulong.MaxValue;
                    }
                    break;
            }
        }

        /// <summary>
        /// Unsigned sizes start at 0. Signed sizes store the type's minimum through an unchecked
        /// cast, which GetMinValue casts back to long.
        /// </summary>
        private void SetMinValue(int size) {
            switch (size) {
                case 1:
                    if (Signed) {
                        MinValue = unchecked((ulong)sbyte.MinValue);
                    } else {
                        MinValue = 0;
                    }
                    break;
                case 2:
                    if (Signed) {
                        MinValue = unchecked((ulong)short.MinValue);
                    } else {
                        MinValue = 0;
                    }
                    break;
                case 4:
                    if (Signed) {
                        MinValue = unchecked((ulong)int.MinValue);
                    } else {
                        MinValue = 0;
                    }
                    break;
                case 8:
                    if (Signed) {
                        MinValue = unchecked((ulong)long.MinValue);
                    } else {
                        MinValue = 0;
                    }
                    break;
            }
        }

        public override ControllerParameter CreateStoreInstance() {
            return new NumericParameter(this);
        }

        public override string Validate() {
            // Checks nothing and returns null, meaning no error.
            return null;
        }

        /// <summary>
        /// Compares scaled values. For Size 1 unsigned with Scale 1, raw 200 is 20.0, which lies
        /// within 0 to 25.5, so the result is null.
        /// </summary>
        protected string Validate(NumericParameter parameter) {
            if (parameter.GetDecimalValue() > GetMaxValue()
                || parameter.GetDecimalValue() < GetMinValue()) {
                return "Out of range";
            }

            return null;
        }

        public override string Validate(ControllerParameter parameter) {
            // A null or non-numeric store fails the as-cast and throws ArgumentException.
            var value = parameter as NumericParameter;
            if (value != null)
                return Validate(value);
            throw new ArgumentException("Cannot process parameter type, only NumericParameter", "parameter");
        }
    }
}
