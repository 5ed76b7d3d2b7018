using System.Text;

/// <summary>
/// A message text that is edited in place, then released with Delete.
/// </summary>
public class CString
{
	private StringBuilder Text;

	public CString(string text)
	{
		Text = new StringBuilder(text);
	}

	public void Replace(string oldValue, string newValue)
	{
		Text.Replace(oldValue, newValue);
	}

	public void Delete()
	{
		Text.Length = 0;
	}

	public override string ToString()
	{
		return Text.ToString();
	}
}
