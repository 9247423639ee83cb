// Stand-in for the COM component's MD5 class.
using System;
using System.Security.Cryptography;
using System.Text;

namespace WelraVan
{
    public class xnMD5Class : _xnMD5
    {
        public string xnMD5(ref string sValue)
        {
            return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(sValue)));
        }
    }
}
