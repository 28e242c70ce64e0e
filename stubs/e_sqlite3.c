/*
 * Stand-in for the native e_sqlite3 library that System.Data.SQLite P/Invokes. Every sqlite3_*
 * call resolves in the system's libsqlite3 (linked with --no-as-needed); this file only adds the
 * codec entry point that System.Data.SQLite calls for each Password= in a connection string. There
 * is no codec here, so an empty key is accepted and any other key refused.
 */
#include <sqlite3.h>

int sqlite3_key(sqlite3 *db, const void *key, int length)
{
    (void)db;
    (void)key;
    return length == 0 ? SQLITE_OK : SQLITE_ERROR;
}
