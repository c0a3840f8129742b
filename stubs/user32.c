/* Stand-in for user32.dll's MessageBeep, which Mono loads as libuser32.so beside the driver:
   it beeps the plainest way, with a BEL on stderr. */
#include <stdio.h>

int MessageBeep(unsigned int type)
{
    (void)type;
    fputc('\a', stderr);
    fflush(stderr);
    return 1;
}
