using System.Security.Permissions;

using Microsoft.Win32;

namespace ElementaryExtensions
{
}
