namespace ElementaryExtensions
{
}
