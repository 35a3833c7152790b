/*
 * Carries a single string payload, set once and read through Data.
 */
namespace SYDENOR.ViewModels.Arguments;

public class StringEventArgs
{
    private string _data;

    public StringEventArgs(string data)
    {
        _data = data;
    }

    public string Data => _data;
}
