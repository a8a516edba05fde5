-- Buildin: small helpers for every script.

-- print with string.format.
function printf(fmt, ...)
    print(string.format(fmt, ...))
end

-- A function that calls obj:method(...), for callbacks that need their object.
function handler(obj, method)
    return function(...)
        return method(obj, ...)
    end
end
