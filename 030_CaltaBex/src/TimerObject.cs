/*
 * Bundles a time value, an id, a payload of type T and a TimerQueueDelegate<T> callback into one
 * immutable record; the constructor sets all four and the properties only read them back.
 */
using System;

namespace CaltaBex
{
  class TimerObject<T> {
    private UInt64 _Time;
    private UInt64 _Id;
    private T _Obj;
    private TimerQueueDelegate<T> _Proc;

    public T Object
    {
      get
      {
        return _Obj;
      }
    }

    public UInt64 Time
    {
      get
      {
        return _Time;
      }
    }

    public UInt64 Id
    {
      get
      {
        return _Id;
      }
    }

    public TimerQueueDelegate<T> Proc
    {
      get
      {
        return _Proc;
      }
    }

    public TimerObject(UInt64 time, UInt64 id, T obj, TimerQueueDelegate<T> proc) {
      this._Time = time;
      this._Obj = obj;
      this._Id = id;
      this._Proc = proc;
    }
  }
}
