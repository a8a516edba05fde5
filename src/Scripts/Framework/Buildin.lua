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

-- Observable data for KPropBinder and the control binds (KLabelBind, KSpriteBind...):
--   local player = ObservableTable({ name = "Ann", hp = 10 })
--   bind:Bind(player, "hp")   -- the binder registers with player.AddObserver(player, binder, "hp")
--   player.hp = 5             -- then each observer of "hp" gets binder:OnValueChanged("hp", 10, 5)
-- The values live behind the table, so every write of a property goes through its metatable.
function ObservableTable(values)
    local data = {}
    for k, v in pairs(values or {}) do
        data[k] = v
    end
    local observers = {}
    return setmetatable({ AddObserver = AddObserver, RemoveObserver = RemoveObserver }, {
        observers = observers,
        __index = data,
        __newindex = function(t, key, value)
            local old = data[key]
            data[key] = value
            if old ~= value then
                for _, binder in ipairs({ unpack(observers[key] or {}) }) do
                    binder:OnValueChanged(key, old, value)
                end
            end
        end,
    })
end

function AddObserver(t, binder, propName)
    local observers = getmetatable(t).observers
    observers[propName] = observers[propName] or {}
    table.insert(observers[propName], binder)
end

function RemoveObserver(t, binder, propName)
    local list = getmetatable(t).observers[propName] or {}
    for i = #list, 1, -1 do
        if list[i] == binder then
            table.remove(list, i)
        end
    end
end
