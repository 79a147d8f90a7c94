/*
 * Base description of a controller parameter: its id, name, ParameterType, display data and flags.
 * Subclasses fill in the abstract members that validate a value and create the matching
 * ControllerParameter store. Validate returns null for no error and a non-null string otherwise.
 */
using System;

namespace Portable.SolreRex.Parameters {
    public abstract class ControllerParameterDescriptor {
        private string description;
        private uint id;
        private string name;
        private ParameterType parameterType;

        /// <summary>
        /// The fields are assigned before the name check, so a null name still throws
        /// ArgumentNullException. IncludeInList defaults to true.
        /// </summary>
        protected ControllerParameterDescriptor(ParameterType type, uint id, string name) {
            parameterType = type;
            this.id = id;
            this.name = name;
            IncludeInList = true;

            if (name == null) {
                throw new ArgumentNullException("Invalid parameter specification - name required");
            }
        }

        protected ControllerParameterDescriptor(uint id, ParameterType type, string name) {
            IncludeInList = true;
        }

        public string Description {
            get { return description; }
            set { description = value; }
        }

        public uint Id {
            get { return id; }
            set { id = value; }
        }

        public string Name {
            get { return name; }
            set { name = value; }
        }

        public string Units { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [include param in list]. This can be used to hide parameters from the Simple UI etc.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [include param in list]; otherwise, <c>false</c>.
        /// </value>
        public bool IncludeInList { get; set; }

        public string TargetDevice { get; set; }

        /// <summary>
        /// True when TargetDevice holds any non-whitespace text. A null, empty or blank
        /// TargetDevice counts as not routed.
        /// </summary>
        public bool IsRoutedParameter {
            get { return !string.IsNullOrWhiteSpace(TargetDevice); }
        }

        public ParameterType ParameterType {
            get { return parameterType; }
            set { parameterType = value; }
        }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// Checks a store's value against this descriptor. NumericParameterDescriptor and
        /// StringParameterDescriptor throw ArgumentException for a store of another type.
        /// </summary>
        public abstract string Validate(ControllerParameter parameter);

        /// <summary>
        /// Checks the descriptor's own settings, with no value involved.
        /// </summary>
        public abstract string Validate();

        /// <summary>
        /// Creates a new value store bound to this descriptor.
        /// </summary>
        public abstract ControllerParameter CreateStoreInstance();
    }
}
