/*
 * Declares load and save contracts for services that hold either a stream of entities or one
 * entity, each reporting success as bool.
 */
using Selvolio.Shared.DataProvider.Model.Interfaces;


using System;

namespace Selvolio.Shared.DataProvider.Service.Interfaces
{
    interface IMultiDataService<T_Model>
    {
        IObservable<T_Model> Entities { get; set; }
        bool Load();
        bool Save();
    }

    public interface ISingleDataService<T_Model>
    {
        T_Model Entity { get; set; }
        bool Load();
        bool Save();
    }
}
