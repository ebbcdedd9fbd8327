/*
 * Declares the abstract contract for a data provider that reads a list of items and writes single
 * items of any reference type.
 */
using System.Collections.Generic;
using Selvolio.Shared.DataProvider.Model.Interfaces;

namespace Selvolio.Shared.DataProvider
{
    public abstract class DataProviderBase
    {
        public abstract IList<T> Read<T>() where T : class;
        public abstract void Write<T>(T item) where T : class;
    }
}
