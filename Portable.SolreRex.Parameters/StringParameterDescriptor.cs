/*
 * Descriptor for string parameters, with length limits that default to 0 and Int32.MaxValue. It
 * creates StringParameter stores and checks either its own limits or a store's length against
 * them.
 */
using System;

namespace Portable.SolreRex.Parameters {
    public class StringParameterDescriptor : ControllerParameterDescriptor {
        public int MinimumLength { get; set; }

        public int MaximumLength { get; set; }

        public StringParameterDescriptor(uint id, string name) 
            : base(ParameterType.String, id, name) {


            MinimumLength = 0;
            MaximumLength = Int32.MaxValue;
        }

        /// <summary>
        /// Length counts UTF-16 chars, not encoded bytes. An error is signalled by an empty,
        /// non-null string: with limits 2 and 5, "abcdef" gives string.Empty and "abc" gives null.
        /// A null value throws NullReferenceException.
        /// </summary>
        public string Validate(StringParameter parameter) {
            var value = parameter.Value as string;
            if (value == null) {
                throw new NullReferenceException();
            }

            if (value.Length < MinimumLength || value.Length > MaximumLength) {
                return string.Empty;
            }
            return null;
        }

        public override string Validate(ControllerParameter parameter) {
            // A null store or a store of another type throws ArgumentException.
            var stringParameter = parameter as StringParameter;
            if (stringParameter != null)
                return Validate(stringParameter);
            throw new ArgumentException("Incorrect parameter type for validation.");
        }

        public override string Validate() {
            if (MinimumLength > MaximumLength) {
                return "MinimumLength cannot be greater than MaximumLength";
            }
            return null;
        }

        public override ControllerParameter CreateStoreInstance() {
            return new StringParameter(this);
        }
    }
}
