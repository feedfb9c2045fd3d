/*
 * Exception type that carries only a message, passed to Exception.
 */
using System;

namespace SilverlightApp
{
    public class MyException:Exception
    {
        public MyException(string message):base(message)
        {
        }
    }
}
