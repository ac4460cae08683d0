/*
 * A value type with a single logical value. Every Unit equals every other, hashes to 0, compares
 * as 0, and adding two gives Default. It converts implicitly to and from ValueTuple. The Return
 * helpers hand back a given value, or the result of calling a given function.
 */
using System;

namespace CaltaBex
{
  [Serializable]
  public readonly struct Unit : IEquatable<Unit>, IComparable<Unit>
  {
    public static readonly Unit Default = new Unit();

    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals(object obj)
    {
      return obj is Unit;
    }

    public override string ToString()
    {
      return "()";
    }

    public bool Equals(Unit other)
    {
      return true;
    }

    public static bool operator ==(Unit lhs, Unit rhs)
    {
      return true;
    }

    public static bool operator !=(Unit lhs, Unit rhs)
    {
      return false;
    }

    /// <summary>
    /// Ordering agrees with CompareTo returning 0: the strict operators are false and the
    /// non-strict ones are true.
    /// </summary>
    public static bool operator >(Unit lhs, Unit rhs)
    {
      return false;
    }

    public static bool operator >=(Unit lhs, Unit rhs)
    {
      return true;
    }

    public static bool operator <(Unit lhs, Unit rhs)
    {
      return false;
    }

    public static bool operator <=(Unit lhs, Unit rhs)
    {
      return true;
    }

    public T Return<T>(T anything)
    {
      return anything;
    }

    public T Return<T>(Func<T> anything)
    {
      return anything();
    }

    public int CompareTo(Unit other)
    {
      return 0;
    }

    public static Unit operator +(Unit a, Unit b)
    {
      return Unit.Default;
    }

    public static implicit operator ValueTuple(Unit a)
    {
      return new ValueTuple();
    }

    public static implicit operator Unit(ValueTuple a)
    {
      return new Unit();
    }
  }
}
