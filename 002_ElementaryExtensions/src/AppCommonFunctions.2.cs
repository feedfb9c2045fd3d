using System.Security.Permissions;
using System.Runtime.Remoting.Messaging;
using Microsoft.Win32.SafeHandles;

namespace ElementaryExtensions
{
}
