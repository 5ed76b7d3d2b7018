/// <summary>
/// The named colours of MivoTixColorTable.
/// </summary>
public enum MivoTixColor
{
	MONSERRAT_2
}
