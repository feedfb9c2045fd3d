using System.Security.Permissions;

namespace ElementaryExtensions
{
}
