/* Stand-in for classify.dll, the maker's native library that hands out the keys read by Common.SetKeys().
   It makes no key: each function returns an empty string. Built as libclassify.so by stubs/with-stubs. */
const char *getFlower(void) { return ""; }
const char *getSun(void) { return ""; }
const char *getCmd(void) { return ""; }
