// Plain stand-in for the report parameters of Crystal Reports' shared library.
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
	public class ParameterDiscreteValue
	{
		public object Value { get; set; }
	}

	public class ParameterField
	{
		public List<ParameterDiscreteValue> CurrentValues { get; } = new List<ParameterDiscreteValue>();
	}

	public class ParameterFields
	{
		private readonly Dictionary<string, ParameterField> _fields = new Dictionary<string, ParameterField>();

		/// <summary>
		/// Any name gives a field here, made and kept on first use; Crystal Reports' collection
		/// holds only the parameters that the loaded report defines.
		/// </summary>
		public ParameterField this[string name]
		{
			get
			{
				ParameterField field;
				if (!_fields.TryGetValue(name, out field))
				{
					field = new ParameterField();
					_fields.Add(name, field);
				}
				return field;
			}
		}
	}
}
