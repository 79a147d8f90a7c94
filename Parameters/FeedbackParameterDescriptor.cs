/*
 * Describes the ControlFeedback parameter, creates FeedbackParameter instances bound to it, and
 * returns null when validating any FeedbackParameter.
 */
namespace Parameters
{
	using System;

	using Portable.SolreRex;
	using Portable.SolreRex.Parameters;

	public class FeedbackParameterDescriptor : ControllerParameterDescriptor
	{
		public FeedbackParameterDescriptor(uint id, string name) : base(ParameterType.ControlFeedback, id, name)
		{
		}

		public string Validate(FeedbackParameter parameter)
		{
			return null;
		}

		/// <summary>
		/// Dispatches to the typed overload; any other parameter type throws ArgumentException
		/// instead of returning a message.
		/// </summary>
		public override string Validate(ControllerParameter parameter)
		{
			if (parameter is FeedbackParameter)
			{
				return Validate((FeedbackParameter)parameter);    
			}

			throw new ArgumentException("Incorrect parameter type for validation.");
		}

		public override string Validate()
		{
			return null;
		}

		public override ControllerParameter CreateStoreInstance()
		{
			return new FeedbackParameter(this);
		}
	}
}
