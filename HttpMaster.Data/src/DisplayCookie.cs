using System;

namespace HttpMaster.Data;

/// <summary>
/// A received cookie with all its attributes, for display; Expires is DateTime.MinValue when none
/// was given.
/// </summary>
public class DisplayCookie
{
    public string Name { get; set; }

    public string Value { get; set; }

    public DateTime TimeStamp { get; set; }

    public string Comment { get; set; }

    public string CommentUri { get; set; }

    public string Domain { get; set; }

    public string Path { get; set; }

    public string Port { get; set; }

    public int Version { get; set; }

    public bool HttpOnly { get; set; }

    public DateTime Expires { get; set; }

    public bool Discard { get; set; }

    public bool Secure { get; set; }
}
