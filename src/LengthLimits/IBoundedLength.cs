/*
 * Extends the form-field contract with one readable and writable length value.
 */
namespace LengthLimits
{
	internal interface IBoundedLength : App.Fields.IFormField
	{
		/// <summary>
		/// Implementers must support both reading and replacing this value.
		/// </summary>
		LengthTypes.LengthValue MaxLen { get; set; }
	}
}
