using System;
using Microsoft.FSharp.Core;

namespace CaltaBex
{
  /// <summary>
  /// A result type that holds either success or error information.
  /// </summary>
  public class Result<T, E>
  {

    /// <summary>
    /// Only the field chosen by _IsSuccess holds meaning. The other holds the default value.
    /// </summary>
    private T _Success;
    private E _Error;
    private bool _IsSuccess;

    public bool IsSuccess { get { return _IsSuccess; } }
    public bool IsError { get { return !_IsSuccess; } }

    /// <summary>
    /// Get the success value. Throws in case of an error.
    /// </summary>
    public T Success
    {
      get
      {
        if (!_IsSuccess)
        {
          throw new Exception("attempt to access null Success");
        }
        return _Success;
      }
    }

    /// <summary>
    /// Get the error value.Throws in case of an success.
    /// </summary>
    public E Error
    {
      get
      {
        if (_IsSuccess)
        {
          throw new Exception("attempt to access null Error");
        }
        return _Error;
      }
    }

    private Result(bool success, T s, E e)
    {
      _Success = s;
      _Error = e;
      _IsSuccess = success;
    }

    /// <summary>
    /// Instantiate a success result.
    /// </summary>
    public static Result<T, E> NewResult(T success)
    {
      // A success may hold null, for example ReadInt's missing value, so IsSuccess and not the
      // value tells success apart.
      return new Result<T, E>(true, success, default);
    }

    /// <summary>
    /// Instantiate an error result.
    /// </summary>
    public static Result<T, E> NewError(E err)
    {
      return new Result<T, E>(false, default, err);
    }

    /// <summary>
    /// Continue processing another transformation with the success value from this result.
    /// If result is an error, the error is returned immediately.
    /// </summary>
    public Result<T, E> ContinueWith(Func<T, Result<T, E>> func)
    {
      if (IsSuccess)
      {
        // function with monadic result
        return func(Success);
      }
      else
      {
        // error result
        return NewError(Error);
      }
    }

    /// <summary>
    /// Monadic bind. Continue processing with success value. If the value is an error
    /// that error will be returned immediately.
    /// </summary>
    public Result<M, E> Bind<M>(Func<T, Result<M, E>> func)
    {
      if (IsSuccess)
      {
        return func(Success);
      }
      else
      {
        return Result<M, E>.NewError(Error);
      }
    }

    /// <summary>
    /// Functor functiom. Continue processing with success value, Original error value remains unchanged.
    /// </summary>
    public Result<M, E> Map<M>(Func<T, M> func)
    {
      if (IsSuccess)
      {
        return Result<M, E>.NewResult(func(Success));
      }
      else
      {
        return Result<M, E>.NewError(Error);
      }
    }

    /// <summary>
    /// Functor functiom. Continue processing with error value, Original success value remains unchanged.
    /// </summary>
    public Result<T, M> MapError<M>(Func<E, M> func)
    {
      if (IsSuccess)
      {
        return Result<T, M>.NewResult(Success);
      }
      else
      {
        return Result<T, M>.NewError(func(Error));
      }
    }

    public FSharpResult<T, E> ToFSharp()
    {
      if (IsSuccess)
      {
        return FSharpResult<T, E>.NewOk(Success);
      }
      else
      {
        return FSharpResult<T, E>.NewError(Error);
      }
    }

    public static Result<T, E> FromFSharp(FSharpResult<T, E> r)
    {
      if (r.IsOk)
      {
        return Result<T, E>.NewResult(r.ResultValue);
      }
      else
      {
        return Result<T, E>.NewError(r.ErrorValue);
      }
    }

    public static implicit operator FSharpResult<T, E>(Result<T, E> r)
    {
      return r.ToFSharp();
    }

    /// <summary>
    /// Implicit conversions let F# callers pass either result type without calling ToFSharp or
    /// FromFSharp.
    /// </summary>
    public static implicit operator Result<T, E>(FSharpResult<T, E> r)
    {
      return Result<T, E>.FromFSharp(r);
    }
  }

  public static class ResultExtensions
  {
    public static Result<M, E> Map<M, T, E>(this Result<T, E> val, Func<T, M> func)
    {
      return val.Map(func);
    }

    public static Result<T, M> MapError<T, M, E>(this Result<T, E> val, Func<E, M> func)
    {
      return val.MapError(func);
    }

    public static Result<M, E> Bind<M, T, E>(this Result<T, E> val, Func<T, Result<M, E>> func)
    {
      return val.Bind(func);
    }
  }
}
