using Microsoft.Win32;

namespace CaltaBex
{
  public class BIRegistry
  {
    /// <summary>
    /// A missing value or a non-DWORD value both give a success holding null. Only exceptions
    /// become errors.
    /// </summary>
    public static Result<int?, string> ReadInt(RegistryKey key, string value)
    {
      try
      {
        // get the value
        var v = key.GetValue(value) as int?;
        return Result<int?, string>.NewResult(v);
      }
      catch (System.Exception e)
      {
        // return error if a system error occurred
        return Result<int?, string>.NewError(e.Message);
      }
    }

    /// <summary>
    /// Unlike ReadInt, a missing or non-string value is an error, not a null success.
    /// </summary>
    public static Result<string, string> ReadString(RegistryKey key, string value)
    {
      try
      {
        // get the value
        var v = key.GetValue(value) as string;
        // return error if the value is null
        if (v is null)
        {
          return Result<string, string>.NewError("The registry value is null or does not exist.");
        }
        return Result<string, string>.NewResult(v);
      }
      catch (System.Exception e)
      {
        // return error if a system error occurred
        return Result<string, string>.NewError(e.Message);
      }
    }

    /// <summary>
    /// A missing value gives a success holding null. Any nonzero DWORD reads as true.
    /// </summary>
    public static Result<bool?, string> ReadBool(RegistryKey key, string value)
    {
      try
      {
        // get the value
        var v = key.GetValue(value) as int?;
        // return an empty result if the value is null
        if (v is null)
        {
          return Result<bool?, string>.NewResult(null);
        }
        // return the value
        return Result<bool?, string>.NewResult(v != 0);
      }
      catch (System.Exception e)
      {
        // return error if a system error occurred
        return Result<bool?, string>.NewError(e.Message);
      }
    }

  }
}
