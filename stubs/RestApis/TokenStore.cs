// Bearer tokens for one stand-in service; each expires a fixed number of seconds after issue.
internal sealed class TokenStore(int lifetimeSeconds)
{
    private readonly Dictionary<string, DateTime> Expiries = new();

    public string Issue()
    {
        string token = Guid.NewGuid().ToString("N");
        Expiries[token] = DateTime.UtcNow.AddSeconds(lifetimeSeconds);
        return token;
    }

    // True for an "Authorization: Bearer <token>" header whose token is known and not expired.
    public bool Accepts(string? authorization)
    {
        return authorization != null && authorization.StartsWith("Bearer ")
            && Expiries.TryGetValue(authorization[7..], out DateTime expiry) && expiry > DateTime.UtcNow;
    }
}
