/*
 * Exposes an application's name and version as read-only strings.
 */
using System;

namespace libBELLENIXCore8.Interfaces
{
    public interface IApplication
    {
        string Name { get; }
        string Version { get; }
    }
}
