/* Stand-in for the native print-server search library JCCAPI32.DLL (003_SolraTia), for Linux/Mono.
 * JCCSearchPServer broadcasts the 3-byte query 01 50 53 ("\x01PS") to 255.255.255.255:<port> and copies
 * each 62-byte record that answers within one second (MAC 6, IPAddr1 4, IPAddr 4, PSName 32, PSType 16,
 * as stubs/RalnevanDevice sends it) into the caller's buffer. It broadcasts: run it only inside a
 * private network namespace. Build: gcc -shared -fPIC -o libjccapi32.so jccapi32.c */
#include <string.h>
#include <unistd.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <netinet/in.h>
#include <arpa/inet.h>

#define RECORD 62

int JCCStartupSocket(void) { return 1; }
int JCCCleanupSocket(void) { return 1; }

int JCCSearchPServer(unsigned short port, void *buf, unsigned max)
{
    int s = socket(AF_INET, SOCK_DGRAM, 0), on = 1, n = 0;
    struct sockaddr_in to;
    struct timeval wait = { 1, 0 };
    unsigned char reply[512];
    if (s < 0) return 0;
    setsockopt(s, SOL_SOCKET, SO_BROADCAST, &on, sizeof on);
    setsockopt(s, SOL_SOCKET, SO_RCVTIMEO, &wait, sizeof wait);
    memset(&to, 0, sizeof to);
    to.sin_family = AF_INET;
    to.sin_port = htons(port);
    to.sin_addr.s_addr = htonl(INADDR_BROADCAST);
    if (sendto(s, "\x01PS", 3, 0, (struct sockaddr *)&to, sizeof to) == 3)
        while ((unsigned)n < max) {
            ssize_t got = recv(s, reply, sizeof reply, 0);
            if (got < 0) break;
            if (got == RECORD) memcpy((unsigned char *)buf + RECORD * n++, reply, RECORD);
        }
    close(s);
    return n;
}
