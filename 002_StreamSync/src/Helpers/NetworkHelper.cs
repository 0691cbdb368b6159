/*
 * Two reachability checks that rethrow any exception as a plain Exception carrying only the
 * original message. ConnectionState pings the configured address once. ConnectedToInternet walks
 * the route to a fixed address hop by hop, and succeeds at the first replying hop whose address is
 * not link-local, site-local or in a private IPv4 range.
 */
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using SharedKernel;

namespace StreamSync.Helpers;

public class NetworkHelper
{
    public static bool ConnectionState()
    {
        try
        {
            using Ping ping = new Ping();
            PingReply reply = ping.Send(Configuration.PingAddress);

            return reply.Status == IPStatus.Success;
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    public static bool ConnectedToInternet()
    {
        try
        {
            const string targetIp = "8.8.8.8";
            const int maxHops = 30;
            const int pingTimeoutMs = 10000;
            byte[] buffer = new byte[32];

            // Each pass raises the TTL by one, so the reply comes either from the router at that
            // hop (TtlExpired) or from the target itself (Success). That means at most 30 pings,
            // each waiting up to 10 seconds.
            for (int ttl = 1; ttl <= maxHops; ttl++)
            {
                using var ping = new Ping();
                var options = new PingOptions(ttl, true);

                PingReply? reply = null;
                try
                {
                    reply = ping.Send(targetIp, pingTimeoutMs, buffer, options);
                }
                catch (PingException)
                {
                    return false;
                }

                // Any other status at any hop, such as a timeout, ends the walk with false, even
                // if later hops would answer.
                bool isSuccessOrIntermediate = reply.Status == IPStatus.TtlExpired || reply.Status == IPStatus.Success;

                if (!isSuccessOrIntermediate) return false;

                bool isIntermediateIp = reply.Address is not null;
                if (isIntermediateIp && IsRoutableAddress(reply.Address!))
                {
                    return true;
                }
            }

            return false;
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    private static bool IsRoutableAddress(IPAddress addr)
    {
        try
        {
            if (addr is null)
            {
                return false;
            }

            if (addr.AddressFamily == AddressFamily.InterNetworkV6)
            {
                return !addr.IsIPv6LinkLocal && !addr.IsIPv6SiteLocal;
            }

            // IPv4 addresses in 10.x, 172.16–31.x and 192.168.x count as not routable. Any other
            // address passes.
            var bytes = addr.GetAddressBytes();

            if (bytes[0] == 10) return false;

            if (bytes[0] == 172 && bytes[1] >= 16 && bytes[1] <= 31) return false;

            if (bytes[0] == 192 && bytes[1] == 168) return false;

            return true;
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }
}
