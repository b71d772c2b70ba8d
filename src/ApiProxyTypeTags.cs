// Empty tag types: a converter overload takes one to say what shape of value it converts.

/// <summary>An array of values or borrowed objects.</summary>
internal struct _api_proxytype_tag_arr
{
}

/// <summary>A managed implementation handed to native code in an owning handle.</summary>
internal struct _api_proxytype_tag_owner
{
}

/// <summary>An array whose elements own their native objects.</summary>
internal struct _api_proxytype_tag_ownerarr
{
}

/// <summary>An array of owned native objects filled by reference.</summary>
internal struct _api_proxytype_tag_ownerarrref
{
}

/// <summary>A map of key and value pairs.</summary>
internal struct _api_proxytype_tag_map
{
}

/// <summary>A set of unique values.</summary>
internal struct _api_proxytype_tag_set
{
}
