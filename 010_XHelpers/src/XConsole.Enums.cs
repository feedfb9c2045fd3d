namespace XHelpers
{
	public static partial class XConsole
	{
		enum InputKey
		{
			Other, PrintableChar, Backspace, ClearInput, AcceptInput, CancelInput
		}

		enum HeaderFooterType { Normal, Shallow, Title }
	}
}
