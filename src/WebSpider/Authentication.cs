/*
 * Holds a user name and password, plus a free-text hint and an arbitrary tag, and converts the
 * name and password between plain and encrypted form in place. encrypt and decrypt flip the
 * isEncrypted flag, so a repeated call does nothing. Both pass each string through a Rijndael
 * SymmetricCryptography with the fixed KEY. Clone carries the flag across, so a copy can be
 * decrypted the same way as the original.
 */
using Velrinia.Utility.Security;

namespace Velrinia.WebSpider
{
    /// <summary>
    /// 鉴权信息
    /// </summary>
    [System.Serializable]
    public class Authentication : System.ICloneable
    {
        /// <summary>
        /// 鉴权信息加密、解密的对称性加密算法
        /// </summary>
        private const SymmetricCryptography.SymmetricCryptographyProviderEnum SYMMETRIC_CRYPTOGRAPHY_PROVIDER = SymmetricCryptography.SymmetricCryptographyProviderEnum.Rijndael;
        /// <summary>
        /// 鉴权信息加密、解密的秘钥
        /// </summary>
        private const string KEY = "YOUR_ENCRYPTION_KEY";

        /// <summary>
        /// 用户名
        /// </summary>
        private string name;
        /// <summary>
        /// 密码
        /// </summary>
        private string password;
        /// <summary>
        /// 密码提示
        /// </summary>
        public string hint;
        /// <summary>
        /// 用户名和密码是否加密处理
        /// </summary>
        private bool isEncrypted;
        /// <summary>
        /// 自定义用户信息类
        /// </summary>
        public object tag;

        /// <param name="name">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="hint">密码提示</param>
        public Authentication(string name, string password, string hint)
        {
            this.name = name;
            this.password = password;
            this.hint = hint;

            // New credentials start as plain text, so the first encrypt call will convert them.
            this.isEncrypted = false;
        }

        /// <summary>
        /// 完全深层复制
        /// </summary>
        /// <returns>
        /// 返回一个复制对象
        /// </returns>
        public object Clone()
        {
            Authentication copy = new Authentication(this.name, this.password, this.hint);

            // Without copying the flag, a clone of encrypted credentials would report plain text,
            // and decrypt on it would skip the cipher text.
            copy.isEncrypted = this.isEncrypted;
            copy.tag = this.tag;

            return copy;
        }

        /// <summary>
        /// 返回用户名
        /// </summary>
        /// <returns>
        /// 返回字符串
        /// </returns>
        public string getName()
        {
            // Returns the stored form, which is cipher text while getIsEncrypted is true; call
            // decrypt first to get the plain value.
            return name;
        }

        /// <summary>
        /// 返回密码
        /// </summary>
        /// <returns>
        /// 返回字符串
        /// </returns>
        public string getPassword()
        {
            return password;
        }

        /// <summary>
        /// 是否加密处理后的字符串
        /// </summary>
        /// <returns>
        /// true/false
        /// </returns>
        public bool getIsEncrypted()
        {
            return isEncrypted;
        }

        /// <summary>
        /// 使用对称性加密算法加密传入的字符串
        /// </summary>
        /// <returns>
        /// 返回加密后的字符串
        /// </returns>
        private string encrypt(string str, string key)
        {
            // Null and empty strings pass through unchanged, so an empty password stays empty
            // after encryption and decryption.
            if (str == null || str.Equals(""))
            {
                return str;
            }

            // A provider is built on each call; decrypt uses the same algorithm and key so that a
            // round trip restores the text.
            SymmetricCryptography sc = new SymmetricCryptography(SymmetricCryptography.SymmetricCryptographyProviderEnum.Rijndael);

            return sc.encrypt(str, key);
        }

        /// <summary>
        /// 使用对称性加密算法解密传入的字符串
        /// </summary>
        /// <returns>
        /// 返回解密后的字符串
        /// </returns>
        private string decrypt(string str, string key)
        {
            if (str == null || str.Equals(""))
            {
                return str;
            }

            SymmetricCryptography sc = new SymmetricCryptography(SymmetricCryptography.SymmetricCryptographyProviderEnum.Rijndael);

            return sc.decrypt(str, key);
        }

        /// <summary>
        /// 用户名和密码加密
        /// </summary>
        public void encrypt()
        {
            // Returning early when already encrypted keeps a second call from encrypting the
            // cipher text again, since decrypt reverses only one layer.
            if (isEncrypted)
            {
                return;
            }

            this.name = encrypt(this.name, KEY);
            this.password = encrypt(this.password, KEY);

            // The flag is set only after both fields are converted, so it stays false if either
            // call throws.
            this.isEncrypted = true;
        }

        /// <summary>
        /// 用户名和密码解密
        /// </summary>
        public void decrypt()
        {
            // Plain credentials are left untouched, so decrypt on a new object does nothing.
            if (!isEncrypted)
            {
                return;
            }

            this.name = decrypt(this.name, KEY);
            this.password = decrypt(this.password, KEY);

            this.isEncrypted = false;
        }
    }
}
