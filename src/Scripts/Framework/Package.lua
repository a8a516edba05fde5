-- Package: per-object module instances for KLuaBehavior.

-- A new table reading what it lacks from the module that require(path) returns ("Scripts/UI/Login"
-- or "Scripts.UI.Login"); KLuaBehavior then sets gameObject, transform, behavior, context and this.
function new_module_instance(path, behaviour)
    local module = require(path)
    if type(module) ~= "table" then
        error("module '" .. tostring(path) .. "' does not return a table", 2)
    end
    return setmetatable({}, { __index = module })
end
