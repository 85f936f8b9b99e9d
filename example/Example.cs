#:project ../src/DirectXTexWrapper.csproj
// Prints the bits per pixel of each format named on the command line, then what an empty Image answers.
using DirectXTexWrapper;

foreach (var name in args)
	Console.WriteLine($"{name}: {DirectXTex.BitsPerPixel(Enum.Parse<DXGI_FORMAT_Managed>(name))} bits per pixel");
try
{
	new Image().IsAlphaAllOpaque();
}
catch (InvalidOperationException)
{
	Console.WriteLine("An empty Image's IsAlphaAllOpaque() throws InvalidOperationException");
}
