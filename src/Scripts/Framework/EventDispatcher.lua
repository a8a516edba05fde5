-- EventDispatcher: named events with any number of listeners.
--   EventDispatcher.AddListener(name, f); EventDispatcher.Dispatch(name, ...); EventDispatcher.RemoveListener(name, f)
EventDispatcher = {}

local listeners = {}

function EventDispatcher.AddListener(name, f)
    listeners[name] = listeners[name] or {}
    table.insert(listeners[name], f)
end

function EventDispatcher.RemoveListener(name, f)
    local list = listeners[name]
    for i = #(list or {}), 1, -1 do
        if list[i] == f then
            table.remove(list, i)
        end
    end
end

-- Calls the listeners in the order they were added, with the arguments given.
function EventDispatcher.Dispatch(name, ...)
    local list = listeners[name]
    if not list then
        return
    end
    for _, f in ipairs({ unpack(list) }) do
        f(...)
    end
end

function EventDispatcher.Clear()
    listeners = {}
end
