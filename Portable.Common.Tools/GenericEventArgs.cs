/*
 * Carries one value of any type as event data; the value is set at construction and cannot be
 * changed afterwards.
 */
using System;

namespace Portable.Common.Tools
{
    public class GenericEventArgs<T> : EventArgs
    {
        public GenericEventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }
}
