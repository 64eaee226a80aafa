// Stand-in for EntityFrameworkCore.EncryptColumn (not served here): only the attribute that
// marks a property as an encrypted column, the one member the library uses. It encrypts nothing.
using System;

namespace EntityFrameworkCore.EncryptColumn.Attribute
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EncryptColumnAttribute : System.Attribute
    {
    }
}
