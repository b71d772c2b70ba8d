namespace Autodesk.Revit.Proxy.Exceptions
{
	/// <summary>
	/// Names the native source position and function that raised an exception.
	/// </summary>
	internal class FunctionIdProxy
	{
		internal FunctionIdProxy(string file, int line, string function)
		{
			File = file;
			Line = line;
			Function = function;
		}

		internal string File { get; }

		internal int Line { get; }

		internal string Function { get; }

		public override string ToString()
		{
			return Function + " (" + File + ":" + Line + ")";
		}
	}
}
