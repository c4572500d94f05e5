// Stand-in for how the server reaches the analytics service.
using System;
using System.Collections.Generic;

namespace ActiveGuard.Serialization
{
    public class Connection
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public bool IsHttps { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
