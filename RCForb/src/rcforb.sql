-- The program's database, created in Settings/rcforb.db when that file is new.
CREATE TABLE users (
    id INTEGER PRIMARY KEY,
    name TEXT DEFAULT '',
    ip TEXT DEFAULT '',
    logins TEXT DEFAULT '0',
    lastlogin TEXT DEFAULT '',
    admin TEXT DEFAULT '0',
    cantx TEXT DEFAULT '0',
    banned TEXT DEFAULT '0',
    banned_until TEXT DEFAULT '',
    blocked_freqs TEXT DEFAULT '',
    blocked_features TEXT DEFAULT '',
    club_member TEXT DEFAULT '0',
    club_waiting TEXT DEFAULT '0',
    deny_reason TEXT DEFAULT '',
    tx_waiting TEXT DEFAULT '0',
    other_waiting TEXT DEFAULT '0',
    has_amp TEXT DEFAULT '0',
    has_rotator TEXT DEFAULT '0',
    has_switch TEXT DEFAULT '0',
    has_tuner TEXT DEFAULT '0'
);
CREATE TABLE ips (
    id INTEGER PRIMARY KEY,
    ip TEXT DEFAULT '',
    hits TEXT DEFAULT '0',
    lasthit TEXT DEFAULT '',
    admin TEXT DEFAULT '0',
    cantx TEXT DEFAULT '0',
    banned TEXT DEFAULT '0',
    banned_until TEXT DEFAULT '',
    blocked_freqs TEXT DEFAULT '',
    blocked_features TEXT DEFAULT ''
);
CREATE TABLE chats (
    id INTEGER PRIMARY KEY,
    name TEXT DEFAULT '',
    date TEXT DEFAULT '',
    message TEXT DEFAULT ''
);
CREATE TABLE memories (
    id INTEGER PRIMARY KEY,
    name TEXT DEFAULT '',
    description TEXT DEFAULT '',
    frequency NUMERIC DEFAULT '',
    mode TEXT DEFAULT '',
    filter TEXT DEFAULT '',
    ctcss TEXT DEFAULT '',
    dcs TEXT DEFAULT '',
    rptShift TEXT DEFAULT '',
    rptOff TEXT DEFAULT ''
);
CREATE TABLE events (
    id INTEGER PRIMARY KEY,
    mem_id TEXT DEFAULT '',
    home TEXT DEFAULT '0'
);
CREATE TABLE settings (
    id INTEGER PRIMARY KEY,
    name TEXT DEFAULT '',
    value TEXT DEFAULT ''
);
