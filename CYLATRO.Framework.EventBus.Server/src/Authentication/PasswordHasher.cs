using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Security;

namespace CYLATRO.Framework.EventBus.Server.Authentication;

/// <summary>
/// Provides password hashing and verification methods using the bcrypt algorithm.
/// </summary>
public static class PasswordHasher
{
    private const int DefaultWorkFactor = 11;

    /// <summary>
    /// Hashes the specified password using the bcrypt algorithm with a random salt.
    /// </summary>
    /// <param name="password">The plain-text password to hash.</param>
    /// <param name="workFactor">The bcrypt work factor (cost parameter). Must be between 4 and 31. Default is 11.</param>
    /// <returns>A bcrypt hash string containing the algorithm version, work factor, salt, and hash.</returns>
    /// <exception cref="ArgumentNullException">Thrown when <paramref name="password"/> is <see langword="null"/>.</exception>
    /// <exception cref="ArgumentException">Thrown when <paramref name="password"/> is empty or whitespace.</exception>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when <paramref name="workFactor"/> is outside the valid range of 4-31.</exception>
    public static string HashPassword(string password, int workFactor = DefaultWorkFactor)
    {
        if (password == null)
        {
            throw new ArgumentNullException(nameof(password));
        }

        if (string.IsNullOrWhiteSpace(password))
        {
            throw new ArgumentException("Password cannot be empty or whitespace.", nameof(password));
        }

        if (workFactor < 4 || workFactor > 31)
        {
            throw new ArgumentOutOfRangeException(nameof(workFactor), workFactor, "Work factor must be between 4 and 31.");
        }

        var random = new SecureRandom();
        var salt = new byte[16];
        random.NextBytes(salt);

        return OpenBsdBCrypt.Generate(password.ToCharArray(), salt, workFactor);
    }

    /// <summary>
    /// Verifies a password against a bcrypt hash.
    /// </summary>
    /// <param name="password">The plain-text password to verify.</param>
    /// <param name="hashedPassword">The bcrypt hash to verify against.</param>
    /// <returns><see langword="true"/> if the password matches the hash; otherwise, <see langword="false"/>.</returns>
    /// <exception cref="ArgumentNullException">Thrown when <paramref name="password"/> or <paramref name="hashedPassword"/> is <see langword="null"/>.</exception>
    public static bool VerifyPassword(string password, string hashedPassword)
    {
        if (password == null)
        {
            throw new ArgumentNullException(nameof(password));
        }

        if (hashedPassword == null)
        {
            throw new ArgumentNullException(nameof(hashedPassword));
        }

        if (string.IsNullOrWhiteSpace(hashedPassword))
        {
            return false;
        }

        try
        {
            return OpenBsdBCrypt.CheckPassword(hashedPassword, password.ToCharArray());
        }
        catch
        {
            // Invalid hash format or other error - return false for security
            return false;
        }
    }
}
