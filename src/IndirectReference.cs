using ObjectTypes;
using PdfStreams;

/// <summary>
/// A font entry that names a stream, such as ToUnicode.
/// </summary>
internal class IndirectReference
{
	private readonly PdfObject value;

	private IndirectReference(PdfObject value)
	{
		this.value = value;
	}

	public static IndirectReference CreateFromPOS(PdfObject value)
	{
		return new IndirectReference(value);
	}

	public PdfObject GetValue() => value;

	public PdfStream GetStream() => value.AsStream();

	public PdfStream Resolve() => GetStream();
}
